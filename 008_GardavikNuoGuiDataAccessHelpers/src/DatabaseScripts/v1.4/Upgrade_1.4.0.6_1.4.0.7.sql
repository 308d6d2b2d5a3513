-- No schema change from 1.4.0.6 to 1.4.0.7.
SELECT COUNT(*) FROM Version;
