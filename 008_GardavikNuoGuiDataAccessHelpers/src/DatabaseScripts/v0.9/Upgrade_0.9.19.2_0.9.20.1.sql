-- No schema change from 0.9.19.2 to 0.9.20.1.
SELECT COUNT(*) FROM Version;
