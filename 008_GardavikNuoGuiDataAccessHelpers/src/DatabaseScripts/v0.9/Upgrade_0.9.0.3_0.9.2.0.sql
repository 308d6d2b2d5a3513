-- No schema change from 0.9.0.3 to 0.9.2.0.
SELECT COUNT(*) FROM Version;
