-- No schema change from 1.4.0.11 to 1.4.0.12.
SELECT COUNT(*) FROM Version;
