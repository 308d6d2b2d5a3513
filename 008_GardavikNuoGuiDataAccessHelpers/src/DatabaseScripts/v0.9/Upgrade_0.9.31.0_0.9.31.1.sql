-- No schema change from 0.9.31.0 to 0.9.31.1.
SELECT COUNT(*) FROM Version;
