-- No schema change from 1.5.0.16 to 1.5.0.17.
SELECT COUNT(*) FROM Version;
