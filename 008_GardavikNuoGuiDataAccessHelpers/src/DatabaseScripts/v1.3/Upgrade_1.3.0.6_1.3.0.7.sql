-- No schema change from 1.3.0.6 to 1.3.0.7.
SELECT COUNT(*) FROM Version;
