-- No schema change from 0.9.28.0 to 0.9.30.0.
SELECT COUNT(*) FROM Version;
