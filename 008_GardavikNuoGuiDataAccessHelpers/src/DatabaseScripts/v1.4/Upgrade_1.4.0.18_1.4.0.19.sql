-- No schema change from 1.4.0.18 to 1.4.0.19.
SELECT COUNT(*) FROM Version;
