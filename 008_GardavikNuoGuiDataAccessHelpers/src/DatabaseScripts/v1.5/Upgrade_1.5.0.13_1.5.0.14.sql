-- No schema change from 1.5.0.13 to 1.5.0.14.
SELECT COUNT(*) FROM Version;
