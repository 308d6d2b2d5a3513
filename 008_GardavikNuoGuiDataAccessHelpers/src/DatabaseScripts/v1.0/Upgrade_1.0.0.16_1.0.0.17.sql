-- No schema change from 1.0.0.16 to 1.0.0.17.
SELECT COUNT(*) FROM Version;
