-- No schema change from 0.9.31.5 to 0.9.31.6.
SELECT COUNT(*) FROM Version;
