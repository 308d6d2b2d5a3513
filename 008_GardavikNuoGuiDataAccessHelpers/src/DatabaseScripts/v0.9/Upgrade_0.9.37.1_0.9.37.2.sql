-- No schema change from 0.9.37.1 to 0.9.37.2.
SELECT COUNT(*) FROM Version;
