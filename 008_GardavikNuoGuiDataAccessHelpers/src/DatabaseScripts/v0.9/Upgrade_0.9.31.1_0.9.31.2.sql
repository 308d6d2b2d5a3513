-- No schema change from 0.9.31.1 to 0.9.31.2.
SELECT COUNT(*) FROM Version;
