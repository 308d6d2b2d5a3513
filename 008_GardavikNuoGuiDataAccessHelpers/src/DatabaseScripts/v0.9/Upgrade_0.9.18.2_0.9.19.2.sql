-- No schema change from 0.9.18.2 to 0.9.19.2.
SELECT COUNT(*) FROM Version;
