-- No schema change from 0.9.31.2 to 0.9.31.3.
SELECT COUNT(*) FROM Version;
