-- No schema change from 1.0.0.6 to 1.0.0.7.
SELECT COUNT(*) FROM Version;
