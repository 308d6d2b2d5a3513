-- No schema change from 0.9.32.0 to 0.9.34.0.
SELECT COUNT(*) FROM Version;
