-- No schema change from 0.9.20.1 to 0.9.20.3.
SELECT COUNT(*) FROM Version;
