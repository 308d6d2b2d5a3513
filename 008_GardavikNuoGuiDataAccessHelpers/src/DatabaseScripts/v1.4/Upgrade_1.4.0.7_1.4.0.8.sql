-- No schema change from 1.4.0.7 to 1.4.0.8.
SELECT COUNT(*) FROM Version;
