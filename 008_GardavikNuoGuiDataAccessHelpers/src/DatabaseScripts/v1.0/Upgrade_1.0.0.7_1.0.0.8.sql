-- No schema change from 1.0.0.7 to 1.0.0.8.
SELECT COUNT(*) FROM Version;
