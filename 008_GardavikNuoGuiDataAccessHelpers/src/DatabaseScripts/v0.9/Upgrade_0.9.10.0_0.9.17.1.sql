-- No schema change from 0.9.10.0 to 0.9.17.1.
SELECT COUNT(*) FROM Version;
