-- No schema change from 1.4.0.16 to 1.4.0.17.
SELECT COUNT(*) FROM Version;
