-- No schema change from 1.6.0.14 to 1.6.0.15.
SELECT COUNT(*) FROM Version;
