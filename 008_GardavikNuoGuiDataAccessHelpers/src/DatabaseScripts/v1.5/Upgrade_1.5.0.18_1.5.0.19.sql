-- No schema change from 1.5.0.18 to 1.5.0.19.
SELECT COUNT(*) FROM Version;
