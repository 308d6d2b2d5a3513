-- No schema change from 0.9.31.6 to 0.9.31.7.
SELECT COUNT(*) FROM Version;
