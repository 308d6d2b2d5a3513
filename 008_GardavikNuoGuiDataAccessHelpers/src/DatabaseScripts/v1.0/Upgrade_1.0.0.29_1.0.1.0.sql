-- No schema change from 1.0.0.29 to 1.0.1.0.
SELECT COUNT(*) FROM Version;
