-- No schema change from 0.9.20.3 to 0.9.20.5.
SELECT COUNT(*) FROM Version;
