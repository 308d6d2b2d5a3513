-- No schema change from 1.4.0.14 to 1.4.0.15.
SELECT COUNT(*) FROM Version;
