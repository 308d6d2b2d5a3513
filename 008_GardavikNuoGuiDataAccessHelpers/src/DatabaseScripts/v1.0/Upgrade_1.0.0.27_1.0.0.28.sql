-- No schema change from 1.0.0.27 to 1.0.0.28.
SELECT COUNT(*) FROM Version;
