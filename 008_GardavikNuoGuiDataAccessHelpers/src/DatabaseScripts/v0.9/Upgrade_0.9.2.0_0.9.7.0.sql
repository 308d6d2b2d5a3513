-- No schema change from 0.9.2.0 to 0.9.7.0.
SELECT COUNT(*) FROM Version;
