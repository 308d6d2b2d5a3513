-- No schema change from 1.4.0.13 to 1.4.0.14.
SELECT COUNT(*) FROM Version;
