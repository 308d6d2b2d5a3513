-- No schema change from 1.3.0.7 to 1.3.0.8.
SELECT COUNT(*) FROM Version;
