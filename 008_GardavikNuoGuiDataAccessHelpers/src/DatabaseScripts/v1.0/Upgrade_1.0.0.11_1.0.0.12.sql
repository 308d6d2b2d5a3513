-- No schema change from 1.0.0.11 to 1.0.0.12.
SELECT COUNT(*) FROM Version;
