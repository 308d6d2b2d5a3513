-- No schema change from 0.9.31.8 to 0.9.32.0.
SELECT COUNT(*) FROM Version;
