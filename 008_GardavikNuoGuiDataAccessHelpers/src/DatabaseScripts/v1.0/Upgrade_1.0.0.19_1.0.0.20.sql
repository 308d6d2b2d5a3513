-- No schema change from 1.0.0.19 to 1.0.0.20.
SELECT COUNT(*) FROM Version;
