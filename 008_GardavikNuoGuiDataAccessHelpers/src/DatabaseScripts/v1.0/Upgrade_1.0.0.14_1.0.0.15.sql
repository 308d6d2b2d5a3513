-- No schema change from 1.0.0.14 to 1.0.0.15.
SELECT COUNT(*) FROM Version;
