-- No schema change from 0.9.17.1 to 0.9.18.2.
SELECT COUNT(*) FROM Version;
