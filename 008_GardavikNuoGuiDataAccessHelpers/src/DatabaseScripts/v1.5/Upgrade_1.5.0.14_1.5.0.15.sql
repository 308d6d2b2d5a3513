-- No schema change from 1.5.0.14 to 1.5.0.15.
SELECT COUNT(*) FROM Version;
