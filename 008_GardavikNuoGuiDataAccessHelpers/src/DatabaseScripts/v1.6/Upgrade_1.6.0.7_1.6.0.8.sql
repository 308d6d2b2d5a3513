-- No schema change from 1.6.0.7 to 1.6.0.8.
SELECT COUNT(*) FROM Version;
