-- No schema change from 0.9.37.3 to 1.0.0.1.
SELECT COUNT(*) FROM Version;
