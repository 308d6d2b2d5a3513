-- No schema change from 1.6.0.6 to 1.6.0.7.
SELECT COUNT(*) FROM Version;
