-- No schema change from 1.4.0.19 to 1.4.0.20.
SELECT COUNT(*) FROM Version;
