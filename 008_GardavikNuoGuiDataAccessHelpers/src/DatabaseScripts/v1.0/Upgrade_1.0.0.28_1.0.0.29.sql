-- No schema change from 1.0.0.28 to 1.0.0.29.
SELECT COUNT(*) FROM Version;
