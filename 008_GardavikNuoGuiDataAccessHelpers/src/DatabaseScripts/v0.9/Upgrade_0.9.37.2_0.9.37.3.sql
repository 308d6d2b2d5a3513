-- No schema change from 0.9.37.2 to 0.9.37.3.
SELECT COUNT(*) FROM Version;
