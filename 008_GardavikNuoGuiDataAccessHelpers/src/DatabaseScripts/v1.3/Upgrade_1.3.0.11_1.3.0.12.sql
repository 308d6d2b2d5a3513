-- No schema change from 1.3.0.11 to 1.3.0.12.
SELECT COUNT(*) FROM Version;
