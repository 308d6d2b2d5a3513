-- No schema change from 0.9.7.0 to 0.9.10.0.
SELECT COUNT(*) FROM Version;
