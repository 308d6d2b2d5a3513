-- No schema change from 1.0.0.8 to 1.0.0.9.
SELECT COUNT(*) FROM Version;
