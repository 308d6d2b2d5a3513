-- No schema change from 1.6.0.5 to 1.6.0.6.
SELECT COUNT(*) FROM Version;
