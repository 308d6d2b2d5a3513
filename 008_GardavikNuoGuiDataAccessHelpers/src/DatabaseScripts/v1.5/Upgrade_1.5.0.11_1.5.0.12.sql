-- No schema change from 1.5.0.11 to 1.5.0.12.
SELECT COUNT(*) FROM Version;
