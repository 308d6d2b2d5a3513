-- No schema change from 0.9.31.3 to 0.9.31.4.
SELECT COUNT(*) FROM Version;
