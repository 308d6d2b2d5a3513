-- No schema change from 0.3.5.0 to 0.3.6.0.
SELECT COUNT(*) FROM Version;
