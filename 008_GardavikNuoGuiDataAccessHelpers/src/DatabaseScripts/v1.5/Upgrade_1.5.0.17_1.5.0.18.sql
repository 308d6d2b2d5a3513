-- No schema change from 1.5.0.17 to 1.5.0.18.
SELECT COUNT(*) FROM Version;
