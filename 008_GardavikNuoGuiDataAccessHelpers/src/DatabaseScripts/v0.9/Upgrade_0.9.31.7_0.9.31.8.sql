-- No schema change from 0.9.31.7 to 0.9.31.8.
SELECT COUNT(*) FROM Version;
