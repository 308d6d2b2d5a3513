-- No schema change from 0.9.36.0 to 0.9.37.0.
SELECT COUNT(*) FROM Version;
