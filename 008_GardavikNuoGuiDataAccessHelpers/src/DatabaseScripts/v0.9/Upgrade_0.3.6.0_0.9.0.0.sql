-- No schema change from 0.3.6.0 to 0.9.0.0.
SELECT COUNT(*) FROM Version;
