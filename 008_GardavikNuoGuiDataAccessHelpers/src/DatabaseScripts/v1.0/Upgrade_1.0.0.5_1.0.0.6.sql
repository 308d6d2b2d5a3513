-- No schema change from 1.0.0.5 to 1.0.0.6.
SELECT COUNT(*) FROM Version;
