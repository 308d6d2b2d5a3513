-- No schema change from 1.5.0.7 to 1.5.0.8.
SELECT COUNT(*) FROM Version;
