-- No schema change from 0.9.37.0 to 0.9.37.1.
SELECT COUNT(*) FROM Version;
