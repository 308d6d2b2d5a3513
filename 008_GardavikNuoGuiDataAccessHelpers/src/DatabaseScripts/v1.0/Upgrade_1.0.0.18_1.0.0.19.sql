-- No schema change from 1.0.0.18 to 1.0.0.19.
SELECT COUNT(*) FROM Version;
