-- No schema change from 1.0.1.0 to 1.0.1.1.
SELECT COUNT(*) FROM Version;
