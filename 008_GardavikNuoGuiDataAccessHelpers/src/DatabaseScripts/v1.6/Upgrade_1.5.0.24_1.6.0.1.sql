-- No schema change from 1.5.0.24 to 1.6.0.1.
SELECT COUNT(*) FROM Version;
