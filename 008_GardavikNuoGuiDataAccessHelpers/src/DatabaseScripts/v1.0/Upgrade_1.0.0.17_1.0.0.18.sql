-- No schema change from 1.0.0.17 to 1.0.0.18.
SELECT COUNT(*) FROM Version;
