-- No schema change from 1.6.0.13 to 1.6.0.14.
SELECT COUNT(*) FROM Version;
