-- No schema change from 1.5.0.6 to 1.5.0.7.
SELECT COUNT(*) FROM Version;
