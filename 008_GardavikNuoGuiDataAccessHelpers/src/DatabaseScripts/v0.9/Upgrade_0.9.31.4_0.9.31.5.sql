-- No schema change from 0.9.31.4 to 0.9.31.5.
SELECT COUNT(*) FROM Version;
