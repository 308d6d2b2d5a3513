-- No schema change from 1.4.0.17 to 1.4.0.18.
SELECT COUNT(*) FROM Version;
