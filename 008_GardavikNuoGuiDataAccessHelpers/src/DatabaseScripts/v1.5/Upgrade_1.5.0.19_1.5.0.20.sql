-- No schema change from 1.5.0.19 to 1.5.0.20.
SELECT COUNT(*) FROM Version;
