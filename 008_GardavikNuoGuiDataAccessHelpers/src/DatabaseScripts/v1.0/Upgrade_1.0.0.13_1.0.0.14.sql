-- No schema change from 1.0.0.13 to 1.0.0.14.
SELECT COUNT(*) FROM Version;
