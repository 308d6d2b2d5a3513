-- No schema change from 0.9.20.5 to 0.9.28.0.
SELECT COUNT(*) FROM Version;
