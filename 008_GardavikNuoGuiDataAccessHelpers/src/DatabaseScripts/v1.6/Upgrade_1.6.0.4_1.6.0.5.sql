-- No schema change from 1.6.0.4 to 1.6.0.5.
SELECT COUNT(*) FROM Version;
